/*
 * Writes log messages through log4net without a compile-time reference to it, by finding log4net
 * types by name among assemblies already loaded in the AppDomain and calling them through
 * reflection. The static constructor asks an internal Spotfire assembly for its log directory, and
 * DefaultLoggerPath uses that or falls back to a folder under the temp path. Every logging method
 * lazily runs InitLogger under LockObj; InitLogger scans the log4net types, builds a rolling file
 * appender, fetches the named logger into _oLog and attaches the appender. The cached MethodInfo
 * fields then forward each message to that logger. If initialisation throws before the logger is
 * fetched, _oLog stays null, the message is dropped and initialisation is tried again on the next
 * call.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Statistica.Spotfire.Extensions
{
    public static class Logger
    {
        /// <summary>
        /// The log4net logger object returned by LogManager.GetLogger; null until InitLogger gets
        /// that far, and IsInitiated tests only this field.
        /// </summary>
        private static object _oLog;
        /// <summary>
        /// Serialises lazy initialisation and every write so two threads cannot both start
        /// initialising.
        /// </summary>
        private static readonly object LockObj = new object();

        /// <summary>
        /// Set by the DefaultLoggerPath getter and by ChangeLogLocation; LogLocation reports it.
        /// </summary>
        private static string _logPath;

        /// <summary>
        /// Used both as the logger name passed to GetLogger and as the appender name, which
        /// ChangeLogLocation later searches for.
        /// </summary>
        public static readonly string AppenderName = "Statistica.Spotfire.Extensions";

        /// <summary>
        /// These Type fields are filled by the name scan in InitLogger and stay null when no
        /// matching log4net type is loaded.
        /// </summary>
        private static Type _iAppenderType;
        private static Type _logManagerType;

        private static Type _patternLayoutType;
        private static Type _rollingAppenderType;

        private static Type _loggerType;

        private static Type _logImplType;
        private static Type _iLogType;

        /// <summary>
        /// Level methods of LogImpl taking one object argument; set only when LogImpl is found.
        /// </summary>
        private static MethodInfo _debugMethodInfo;
        private static MethodInfo _infoMethodInfo;
        private static MethodInfo _warnMethodInfo;
        private static MethodInfo _errorMethodInfo;
        private static MethodInfo _fatalMethodInfo;

        /// <summary>
        /// The (object, Exception) overloads of the same level methods.
        /// </summary>
        private static MethodInfo _debugMethodExpInfo;
        private static MethodInfo _infoMethodExpInfo;
        private static MethodInfo _warnMethodExpInfo;
        private static MethodInfo _errorMethodExpInfo;
        private static MethodInfo _fatalMethodExpInfo;

        /// <summary>
        /// Stays empty when the Spotfire lookup in the static constructor fails, which sends
        /// DefaultLoggerPath to the temp fallback.
        /// </summary>
        private static string SpotfireLogDirectory = string.Empty;

        static Logger()
        {
            // Any failure here is caught: the assembly not being loaded makes GetAssemblyByName
            // return null and the chained GetType call throw, and a missing type, a missing method
            // or an exception from Invoke are caught the same way.
            try
            {
                MethodInfo getLocalAppLogDirectory = GetAssemblyByName("Spotfire.Dxp.Internal")
                                                    .GetType("Spotfire.Dxp.Internal.Utilities.ProductConstants")
                                                    .GetMethod("GetLocalApplicationLogDirectory", BindingFlags.NonPublic | BindingFlags.Static);

                if (getLocalAppLogDirectory != null)
                {
                    // The "as string" cast yields null for a non-string result, which
                    // DefaultLoggerPath treats like an empty string.
                    SpotfireLogDirectory = getLocalAppLogDirectory.Invoke(null, null) as string;
                }
            }
            catch
            {
                SpotfireLogDirectory = string.Empty;
            }            
        }

        private static Assembly GetAssemblyByName(string name)
        {
            // SingleOrDefault returns null when no assembly has that name and throws when more
            // than one does; the static constructor catches the throw.
            return AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == name);
        }

        /// <summary>
        /// Each logging method follows the same pattern: initialise on first use, then check again,
        /// because InitLogger reports failure by leaving _oLog null rather than throwing.
        /// </summary>
        public static void Debug(object message)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                // Second check after InitLogger; when initialisation failed the message is
                // silently discarded.
                if (IsInitiated())
                {
                    _debugMethodInfo.Invoke(_oLog, new object[] { message });
                }
            }
        }

        public static void Debug(object message, Exception exp)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    // The exception is passed as log4net's separate exception argument rather than
                    // being folded into the message.
                    _debugMethodExpInfo.Invoke(_oLog, new object[] { message, exp });
                }
            }
        }

        public static void Fatal(object message)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                // Same lazy-initialise-then-recheck pattern as Debug.
                if (IsInitiated())
                {
                    _fatalMethodInfo.Invoke(_oLog, new object[] { message });
                }
            }
        }

        public static void Fatal(object message, Exception exp)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    _fatalMethodExpInfo.Invoke(_oLog, new object[] { message, exp });
                }
            }
        }

        public static void Warn(object message)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    // Same pattern; only the cached MethodInfo differs between the level methods.
                    _warnMethodInfo.Invoke(_oLog, new object[] { message });
                }
            }
        }

        public static void Warn(object message, Exception exp)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    _warnMethodExpInfo.Invoke(_oLog, new object[] { message, exp });
                }
            }
        }

        public static void Info(object message)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    _infoMethodInfo.Invoke(_oLog, new object[] { message });
                }
            }
        }

        public static void Info(object message, Exception exp)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    _infoMethodExpInfo.Invoke(_oLog, new object[] { message, exp });
                }
            }
        }

        public static void Error(object message)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    _errorMethodInfo.Invoke(_oLog, new object[] { message });
                }
            }
        }

        public static void Error(object message, Exception exp)
        {
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }

                if (IsInitiated())
                {
                    // Same pattern as the other exception overloads.
                    _errorMethodExpInfo.Invoke(_oLog, new object[] { message, exp });
                }
            }
        }

        /// <summary>
        /// True once GetLogger has returned; it does not confirm that the appender was attached.
        /// </summary>
        public static bool IsInitiated()
        {
            return _oLog != null;
        }

        /// <summary>
        /// The getter has side effects: it overwrites _logPath and may create directories. With no
        /// Spotfire directory and a temp path of &lt;temp&gt;, it returns
        /// &lt;temp&gt;/TIBCO/Spotfire/Statistica.Spotfire.Extensions/Statistica.Spotfire.Extensions.log.
        /// </summary>
        public static string DefaultLoggerPath
        {
            get
            {
                //If Spotfire provides its local log directory, create the log file there
                //Otherwise, create a folder under the temp directory
                if (!string.IsNullOrEmpty(SpotfireLogDirectory))
                {
                    //Set the log path
                    _logPath = Path.Combine(SpotfireLogDirectory, "Statistica.Spotfire.Extensions.log");
                }
                else
                {
                    string localDir = Path.Combine(Path.GetTempPath(), "TIBCO", "Spotfire", "Statistica.Spotfire.Extensions");
                    if (!Directory.Exists(localDir))
                    {
                        // Creates the whole folder chain so the appender can open the file in it.
                        Directory.CreateDirectory(localDir);
                    }

                    _logPath = Path.Combine(localDir, "Statistica.Spotfire.Extensions.log");
                }

                return _logPath;
            }
        }

        //Create instanse of the Logger
        private static void InitLogger()
        {
            // The bool result is discarded; the logging methods call IsInitiated afterwards
            // instead.
            InitLogger(DefaultLoggerPath);
        }

        /// <summary>
        /// Init log with file path.
        /// </summary>
        /// <param name="logPath">Path to the log file.</param>
        /// <returns></returns>
        public static bool InitLogger(string logPath)
        {
            // Returns false on any exception, for example a NullReferenceException when log4net is
            // not loaded and the Type fields are still null.
            bool isInit;

            try
            {                
                //This is the very first call made - Get all log4net data types
                //Then - Get the Log from the LogManager
                //Finally - Add the custom log4net appender to the Logger
                //Note: As we should not reference log4net assembly drectly, we are using only CLR types for this.
                //We should take it from the running AppDomain.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Matches every loaded assembly whose name contains "log4net"; if several do,
                    // types found later overwrite those found earlier.
                    if (assembly.GetName().Name.Contains("log4net"))
                    {
                        // GetTypes can throw when some types fail to load; that exception is
                        // caught below and the method returns false.
                        foreach (Type type in assembly.GetTypes())
                        {
                            if (type.Namespace != null && type.Namespace.Equals("log4net.Appender") && type.Name.Equals("IAppender"))
                            {
                                _iAppenderType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net") && type.Name.Equals("LogManager"))
                            {
                                _logManagerType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net.Layout") && type.Name.Equals("PatternLayout"))
                            {
                                _patternLayoutType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net.Appender") && type.Name.Equals("RollingFileAppender"))
                            {
                                _rollingAppenderType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net") && type.Name.Equals("ILog"))
                            {
                                _iLogType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net.Repository.Hierarchy") && type.Name.Equals("Logger"))
                            {
                                _loggerType = type;
                            }

                            if (type.Namespace != null && type.Namespace.Equals("log4net.Core") && type.Name.Equals("LogImpl"))
                            {
                                _logImplType = type;

                                // GetMethod with exact parameter arrays selects the
                                // single-argument overloads; an overload that is not found leaves
                                // its field null.
                                _debugMethodInfo = _logImplType.GetMethod("Debug", new[] { typeof(object) });
                                _infoMethodInfo = _logImplType.GetMethod("Info", new[] { typeof(object) });
                                _warnMethodInfo = _logImplType.GetMethod("Warn", new[] { typeof(object) });
                                _errorMethodInfo = _logImplType.GetMethod("Error", new[] { typeof(object) });
                                _fatalMethodInfo = _logImplType.GetMethod("Fatal", new[] { typeof(object) });

                                _debugMethodExpInfo = _logImplType.GetMethod("Debug", new[] { typeof(object), typeof(Exception) });
                                _infoMethodExpInfo = _logImplType.GetMethod("Info", new[] { typeof(object), typeof(Exception) });
                                _warnMethodExpInfo = _logImplType.GetMethod("Warn", new[] { typeof(object), typeof(Exception) });
                                _errorMethodExpInfo = _logImplType.GetMethod("Error", new[] { typeof(object), typeof(Exception) });
                                _fatalMethodExpInfo = _logImplType.GetMethod("Fatal", new[] { typeof(object), typeof(Exception) });
                            }
                        }
                    }
                }

                // The appender is built before the logger is fetched, so a failure while building
                // it leaves _oLog null and logging disabled.
                object appender = CreateFileAppender(AppenderName, logPath);

                // Monitor locks are re-entrant, so taking LockObj here does not deadlock when
                // InitLogger runs inside a logging method that already holds it.
                lock (LockObj)
                {
                    MethodInfo mi = _logManagerType.GetMethod("GetLogger",
                                                               new[] { typeof(string) });

                    object[] parm = { AppenderName };

                    _oLog = mi.Invoke(null, parm);
                }

                // LogImpl's Logger property exposes the underlying hierarchy Logger, which is the
                // object that has AddAppender.
                object logger = _logImplType.GetProperty("Logger").GetValue(_oLog, new object[] { });

                MethodInfo mAddAppenderInfo = _loggerType.GetMethod("AddAppender",
                                                                   new[] { _iAppenderType });

                // Attaches the file appender directly to this one named logger, without any
                // repository-wide configuration.
                mAddAppenderInfo.Invoke(logger, new[] { appender });

                isInit = true;
            }
            catch (Exception)
            {
                isInit = false;
            }

            return isInit;
        }

        /// <summary>
        /// Create file appender using name and file path.
        /// </summary>
        /// <param name="name">Apender name.</param>
        /// <param name="fileName">Log file path.</param>
        /// <returns>Loger file apender.</returns>
        public static object CreateFileAppender(string name, string fileName)
        {
            // Depends on _patternLayoutType and _rollingAppenderType having been filled by
            // InitLogger's scan; called before that, CreateInstance throws on the null type.
            object patternLayout = Activator.CreateInstance(_patternLayoutType);
            // Each line gets a timestamp, the thread, the level padded to five characters, the
            // logger name and the message.
            const string conversionPattern = "%d{yyyy-MM-dd hh:mm:ss} - [%thread] %-5level %logger - %message%newline";

            PropertyInfo pi1 = _patternLayoutType.GetProperty("ConversionPattern");
            pi1.SetValue(patternLayout, conversionPattern, new object[] { });

            MethodInfo mi = _patternLayoutType.GetMethod("ActivateOptions");
            // The layout is activated only after its pattern has been set, so the pattern takes
            // effect.
            mi.Invoke(patternLayout, null);

            object roller = Activator.CreateInstance(_rollingAppenderType);

            PropertyInfo pi2 = _rollingAppenderType.GetProperty("Name");
            pi2.SetValue(roller, name, null);

            PropertyInfo pi3 = _rollingAppenderType.GetProperty("AppendToFile");
            pi3.SetValue(roller, true, null);

            PropertyInfo pi4 = _rollingAppenderType.GetProperty("File");
            pi4.SetValue(roller, fileName, null);

            PropertyInfo pi5 = _rollingAppenderType.GetProperty("Layout");
            pi5.SetValue(roller, patternLayout, null);

            PropertyInfo pi6 = _rollingAppenderType.GetProperty("MaxSizeRollBackups");
            // Together with MaximumFileSize, this keeps the current file plus at most five rolled
            // backups of about 5MB each.
            pi6.SetValue(roller, 5, null);

            PropertyInfo pi7 = _rollingAppenderType.GetProperty("MaximumFileSize");
            pi7.SetValue(roller, "5MB", null);

            PropertyInfo pi8 = _rollingAppenderType.GetProperty("RollingStyle");
            pi8.SetValue(roller, 1, null);

            PropertyInfo pi9 = _rollingAppenderType.GetProperty("StaticLogFileName");
            // With a static file name, writing always goes to the configured path, and the rolled
            // backups take the derived names.
            pi9.SetValue(roller, true, null);

            MethodInfo mi3 = _rollingAppenderType.GetMethod("ActivateOptions");
            // Activation comes last, after every property has been set, and applies that
            // configuration to the appender.
            mi3.Invoke(roller, new object[] { });

            return roller;
        }

        /// <summary>
        /// Change location of the logfiles.
        /// </summary>
        /// <param name="filePath"></param>
        public static void ChangeLogLocation(string filePath)
        {
            // Initialises under the lock but releases it before touching the appender, so the path
            // change itself is not serialised with writes.
            lock (LockObj)
            {
                if (!IsInitiated())
                {
                    InitLogger();
                }
            }

            // Without LogManager there is no repository to search, which happens when log4net was
            // never found.
            if (_logManagerType == null)
            {
                return;
            }

            // dynamic lets the code call GetAppenders, Name, File and ActivateOptions on log4net
            // objects without their compile-time types; it uses the default repository.
            dynamic loggerRepository = _logManagerType.GetMethod("GetRepository", new Type[0]).Invoke(null, new object[0]);
            
            foreach (dynamic appender in loggerRepository.GetAppenders())
            {
                // Only the appender named AppenderName is retargeted; if none matches, _logPath
                // keeps its previous value.
                if (appender.Name.Equals(AppenderName))
                {
                    appender.File = filePath;
                    // Re-activation applies the new File value; without it the appender keeps
                    // writing to the old path.
                    appender.ActivateOptions();

                    _logPath = filePath;
                    return;
                }
            }
        }

        /// <summary>
        /// The location of the logfile
        /// </summary>
        /// <returns></returns>
        public static string LogLocation()
        {
            // Returns null until a logger has been obtained, even though DefaultLoggerPath may
            // already have set _logPath.
            if (IsInitiated())
            {
                return _logPath;
            }

            return null;
        }
    }
}
