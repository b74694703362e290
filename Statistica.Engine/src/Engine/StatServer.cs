using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Pipes;
using System.IO;
using System.Text.RegularExpressions;
using Statistica.Utilities;

namespace Statistica.Engine
{
	/// <summary>
	/// All engine commands run one at a time under _engine_semaphore, each sending one line and
	/// reading back one integer reply. Zero means success.
	/// </summary>
	public class StatServer : IDisposable
	{
        private string _pipeName;
		private Process _statProcess;
		private NamedPipeClientStream _pipe;
		private StreamWriter _writer;

		private InitializationOptions _opts;
		
        private string _engine_path;
        private string _tmp_path;
        private string _versionString;
        
		private StringBuilder _std_out_buff = new StringBuilder();
		private StringBuilder _std_err_buff = new StringBuilder();

		private object _output_buff_lock = new object();
		private SemaphoreSlim _engine_semaphore = new SemaphoreSlim(1, 1);

        private SimpleLogger logger;

        private bool disposed;

        #region Constructors

        /// <summary>
        /// This constructor starts nothing; Init or StartServer must be called before commands are
        /// sent.
        /// </summary>
        public StatServer(SimpleLogger logger = null)
        {
            this.logger = (logger == null) ? new NullLogger() : logger;
        }

        /// <summary>
        /// timeout_millis specified how long to wait for Statistica engine process to start and connect to the pipe
        /// Passing int.MaxValue or less than zero means infinite
        /// </summary>
        public StatServer(string enginePath, string pipeName, string[] args, int timeout_millis, Func<bool> check_cancelled = null, SimpleLogger logger = null)
        {
            // some methods take 0 = no timeout (only wait here), so prevent conflicts
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;

            this.logger = (logger == null) ? new NullLogger() : logger;
            try
            {
                Init(enginePath, pipeName, args, timeout_millis, check_cancelled);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        #endregion

        #region Initialization

        private void DoInit(string enginePath, string pipeName, string commandLine, int timeout_millis, Func<bool> check_cancelled = null)
		{
			_engine_path = enginePath;

			// A missing pipe name gets a GUID-based name, so concurrent servers never share a
			// pipe.
			if (string.IsNullOrEmpty(pipeName))
				_pipeName = "stat-" + Guid.NewGuid().ToString();
			else
            {
				_pipeName = pipeName;
                // handle full pipe name being passed and not just pipe name
                int pos = pipeName.LastIndexOf("\\");
                if (pos >= 0)
                    _pipeName = pipeName.Substring(pos + 1);
            }

            _statProcess = CreateSTATProcess(@"\\.\pipe\" + _pipeName, enginePath, commandLine);

            // wait for process to start and connect to pipe
            _pipe = ConnectPipe(_pipeName, timeout_millis, check_cancelled);
            // The short pause comes after Connect and before the writer wraps the pipe. Message
            // read mode is already set inside ConnectPipe.
            Thread.Sleep(10);
            _writer = new StreamWriter(_pipe);

            // try to parse out the version
            string all_std_out = GetStdOut(false);
            Regex regex = new Regex("stat\\.exe\" Version \"(\\d+\\.\\d+\\.\\d+\\.\\d+)\"", RegexOptions.IgnoreCase);
            MatchCollection mc = regex.Matches(all_std_out);
            if (mc.Count == 1 && mc[0].Groups.Count == 2)
            {
                _versionString = mc[0].Groups[1].Value;
                logger.Debug(string.Format("StatServer: Got Statistica Engine version [{0}] from log entries", _versionString));
            }
            else
            {
                logger.Debug("StatServer: Statistica Engine version was not found in log entries");
            }
        }

        public void Init(string enginePath, string pipeName, string[] args, int timeout_millis, Func<bool> check_cancelled = null)
        {
            // some methods take 0 = no timeout (only wait here), so prevent conflicts
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;

			// One budget covers both the lock wait and DoInit. DoInit gets only what is left after
			// acquiring the lock, so the total wait stays within timeout_millis.
			var sw = new MultistepTimeout(timeout_millis, true);

			using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
			{
				if (!eng_lock.HasLock)
					throw new TimeoutException("timeout waiting for lock");

				DoInit(enginePath, pipeName, string.Join(" ", args), sw.RemainingMillis, check_cancelled);
			}
        }

        public void Init(CLICommonOptions opts, int timeout_millis, Func<bool> check_cancelled = null)
        {
            // some methods take 0 = no timeout (only wait here), so prevent conflicts
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;

            var sw = new MultistepTimeout(timeout_millis, true);

            using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
            {
                if (!eng_lock.HasLock)
                    throw new TimeoutException("timeout waiting for lock");

                DoInit(opts.EnginePath, null, opts.GetCommonOptionsCmdLineForListenModeStartup(), sw.RemainingMillis, check_cancelled);

                // _opts is set only after DoInit succeeds, so CommonOptions still throws on null
                // _opts if startup fails.
                _opts = opts.ToInitializationOptions();

                // send initialize command
                string iniCmd = string.Format("initialize {0}", opts.GetCommonOptionsCmdLineForListenModeInitialization());
                // The caller's lock is passed down so the initialize reply is read under the same
                // exclusive hold as startup.
                int err = ExecuteImpl(eng_lock, iniCmd, sw.RemainingMillis, check_cancelled);
                if (err != 0)
                    throw new EngineException("Error initializing Statistica in listen mode");
            }
        }

        public void StartServer(InitializationOptions opts, int timeout_millis, Func<bool> check_cancelled = null)
        {
            // some methods take 0 = no timeout (only wait here), so prevent conflicts
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;

            var sw = new MultistepTimeout(timeout_millis, true);

            using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
            {
                if (!eng_lock.HasLock)
                    throw new TimeoutException("timeout waiting for lock");

                DoInit(opts.EnginePath, null, opts.GetStartupCommandLine(), sw.RemainingMillis, check_cancelled);

                _opts = opts;
            }
        }

        #endregion

        #region Dispose

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed state (managed objects).
                    if (_writer != null)
                    {
                        _writer.Dispose();
                    }

                    if (_pipe != null)
                    {
                        _pipe.Dispose();
                    }

                    if (_statProcess != null)
                    {
                        // Handlers are unhooked before waiting so late output lines cannot append
                        // to buffers that are set to null below.
                        _statProcess.OutputDataReceived -= Process_OutputDataReceived;
                        _statProcess.ErrorDataReceived -= Process_ErrorDataReceived;

                        // give the process time to exit
                        logger.Verbose("Waiting on stat.exe process to exit");
                        // Closing the pipe is expected to end listen mode. The process gets 1 s to
                        // exit before it is killed, then another 2 s.
                        if (!_statProcess.WaitForExit(1000))
                        {
                            // if it's not done yet, we need to kill it
                            logger.Verbose("stat.exe process did not exit promptly; killing the process");
                            _statProcess.Kill();

                            // give the process time to die
                            _statProcess.WaitForExit(2000);
                        }

                        if (_statProcess.HasExited)
                            logger.Verbose("stat.exe process ended");
                        else
                            logger.Warn("stat.exe process did not end as expected");

                        _statProcess.Dispose();

                        // The temp folder is removed only after the process has exited or been
                        // killed, because the engine's TMP and TEMP point there. A failed delete
                        // is logged, not thrown.
                        if (_tmp_path != null && Directory.Exists(_tmp_path))
                        {
                            try
                            {
                                logger.Verbose(string.Format("Deleting temp dir {0}", _tmp_path));
                                Directory.Delete(_tmp_path, true);
                            }
                            catch (Exception ex)
                            {
                                logger.Error("Exception while deleting temp dir", ex);
                            }
                        }

                        // The semaphore is disposed last. Any thread still waiting on it, or a
                        // detached read task releasing it, will get ObjectDisposedException.
                        _engine_semaphore.Dispose();
                    }
                }

                // Note disposing has been done.
                _writer = null;
                _pipe = null;
                _statProcess = null;
                _pipeName = null;
                _std_out_buff = null;
                _std_err_buff = null;
                disposed = true;
            }
        }

        /// <summary>
        /// Finalizer aka destructor.
        /// </summary>
        ~StatServer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Prevent finalizer from running.
            GC.SuppressFinalize(this);
        }


        #endregion

        #region Properties

        public CLICommonOptions CommonOptions
        {
            get { return _opts.ToCLICommonOptions(); }
        }

        public InitializationOptions InitializationOptions
        {
            get { return _opts; }
        }

        public string EnginePath
        {
            get { return _engine_path; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears (without reading) the buffers holding the Statistica stdout and stder. Use when you don't need to get
        /// the output but is still filling up memory in the background.
        /// </summary>
        public void ClearOutputBuffers() 
        {
            lock (_output_buff_lock)
            {
                _std_out_buff.Clear();
                _std_err_buff.Clear();
            }
        }

        public string GetStdOut(bool bClearBuffer=true)
        {
			if (disposed)
				throw new ObjectDisposedException("StatServer");

            string ret;
			lock (_output_buff_lock)
			{
				ret = _std_out_buff.ToString();
				if (bClearBuffer)
					_std_out_buff.Clear();
			}

			return ret;
        }

		public string GetStdErr(bool bClearBuffer=true)
		{
			if (disposed)
				throw new ObjectDisposedException("StatServer");

            string ret;
			lock (_output_buff_lock)
			{
				ret = _std_err_buff.ToString();
				if (bClearBuffer)
					_std_err_buff.Clear();
			}

			return ret;
		}

        /// <summary>
        /// timeout_millis is not applied here; a write to a full pipe blocks without limit.
        /// </summary>
        private void SendMessage(string msg, int timeout_millis)
        {
			if (disposed)
				throw new ObjectDisposedException("StatServer");

			logger.Verbose(string.Format("StatServer: sending message to engine [{0}]", msg));

			_writer.WriteLine(msg);
            _writer.Flush();
        }

        /// <summary>
        /// Due to non-async nature of STAT pipe, it is possible for the read thread to suspend forever if STAT process ends
        /// while the reader is running; to mitigate this, we use async Read advancing the enclosing lock in the lamda
        /// </summary>
        private static int ReadStream(Stream stream, byte[] buffer, int offset, int count, SemaphoreSlim semaphore)
        {
			using (var readlok = new SemaphoreSlimLock(semaphore, true))
			{
				return stream.Read(buffer, offset, count);
			}
		}

        private int GetReply(SemaphoreSlimLock lok, int timeout_millis, Func<bool> check_cancelled = null)
        {
			if (disposed)
				throw new ObjectDisposedException("StatServer");

			int startTicks = Environment.TickCount;

            byte[] buffer = new byte[16];

			// The lock is handed to the read task through Detach, so the engine semaphore is
			// released only when ReadStream finishes, not when this method or the caller's using
			// block returns. A read that never completes keeps the engine locked for later
			// callers.
			var task = Task.Run(() => ReadStream(_pipe, buffer, 0, buffer.Length, lok.Detach()));

			// we use a little loop to make sure the wait periodically wakes up and gives cancellation a chance to run
			while (!task.Wait(500))
			{
				if (check_cancelled != null && check_cancelled() == true)
                    throw new System.OperationCanceledException();

				// TickCount differences stay correct across the 32-bit wraparound. A
				// timeout_millis of int.MaxValue never trips this check in practice.
				if (Environment.TickCount - startTicks > timeout_millis)
					throw new TimeoutException("The task timed out");
			}

			int bytesRead = task.Result;

			if (task.IsFaulted)
				throw task.Exception;

			StringBuilder ret = new StringBuilder();

            // Replies are read in 16-byte chunks until a chunk ends in '\n'. A reply such as
            // "0\r\n" fits in one read; longer replies go on with blocking reads that have no
            // timeout.
            while (bytesRead > 0)
            {
                ret.Append(Encoding.UTF8.GetString(buffer, 0, bytesRead));
                // stop reading if we have read in at least one new-line char 
                if (buffer[bytesRead - 1] == '\n')
                    break;
                else
                    bytesRead = _pipe.Read(buffer, 0, buffer.Length);
            }

            // An empty reply after trimming means the pipe hit end of stream, which is treated as
            // the engine having ended. The reply text must parse as an int, or FormatException is
            // thrown.
            string cmd = ret.ToString().TrimEnd('\r', '\n');
            if (cmd.Length == 0)
                throw new EngineException("No reply received from Statistica engine; Statistica engine might have ended or crashed. Contact TIBCO Support if the issue persists. ");

			logger.Verbose(string.Format("StatServer: got reply from engine [{0}]", cmd));

			int retval = int.Parse(cmd);

            return retval;
        }

		private int ExecuteImpl(SemaphoreSlimLock lok, string msg, int timeout_millis, Func<bool> check_cancelled = null)
        {
			if (disposed)
				throw new ObjectDisposedException("StatServer");

			MultistepTimeout sw = new MultistepTimeout(timeout_millis, true);

			SendMessage(msg, sw.RemainingMillis);
			return GetReply(lok, sw.RemainingMillis, check_cancelled);
        }

        public int Execute(string msg, int timeout_millis, Func<bool> check_cancelled = null)
        {
            // some methods take 0 = no timeout (only wait here), so prevent conflicts
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;
            
            MultistepTimeout sw = new MultistepTimeout(timeout_millis, true);

			using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
			{
				if (!eng_lock.HasLock)
					throw new TimeoutException("Timeout awaiting lock");

				return ExecuteImpl(eng_lock, msg, sw.RemainingMillis, check_cancelled);
			}
        }

        public bool Ready
        {
            get
            {
				if (disposed)
					throw new ObjectDisposedException("StatServer");

                try
                {
                    // if process is not running, then we are definitely not running
                    if (_statProcess == null || _statProcess.HasExited)
                        return false;

                    // A zero timeout makes Ready non-blocking. A busy engine reports false instead
                    // of waiting.
                    using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, 0))
                    {
                        // if we don't have the lock, then is another thread running a long command we just don't know about?
                        // in any case, we're not ready AND we don't want to return a status that suggests it's safe to run
                        // logic like that will cause clients to get stuck with multiple running commands
                        if (!eng_lock.HasLock)
                            return false;

                        // The alive probe has a fixed 1 s budget. Any exception, including a
                        // timeout, is logged and reported as not ready.
                        if (_pipe.IsConnected && ExecuteImpl(eng_lock, "alive", 1000) == 0)
                            return true;
                    }
                }
                catch (Exception ex)
                {
                    this.logger.Error("StatServer: Exception in Alive. Returning false.", ex);
                }

                return false;
            }
        }

		public void WaitForEngine(int timeout_millis)
		{
			// The lock is taken and released at once. This only proves that no other command held
			// it at that moment.
			using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
			{
				if (!eng_lock.HasLock)
					throw new TimeoutException("Timeout waiting for lock");
			}
		}

		public bool TryWaitForEngine(int timeout_millis)
		{
			using (var eng_lock = new SemaphoreSlimLock(_engine_semaphore, timeout_millis))
			{
				return eng_lock.HasLock;
			}
		}

        #endregion

        #region Private Methods

        private Process CreateSTATProcess(string pipeName, string enginePath, string commandLineArgs)
        {
			if (disposed)
				throw new ObjectDisposedException("StatServer");

			Process process = new Process();

            // honor env variable
            if (string.IsNullOrEmpty(enginePath))
            {
                string exeName = "stat.exe";
                string home = Environment.GetEnvironmentVariable("STATISTICA_HOME");
                if (home != null)
                    enginePath = Path.Combine(home, exeName);
                else
                    enginePath = exeName;
            }

            _engine_path = enginePath;

            process.StartInfo.FileName = enginePath;
            // Argument order is "listen <full pipe path> <options>"; listen mode and the pipe path
            // come first.
            // Outside Windows the argument string is split the way a shell does, so a backslash escapes the
            // next character there and the pipe path needs them doubled.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                pipeName = pipeName.Replace("\\", "\\\\");
            process.StartInfo.Arguments = "listen " + pipeName;
            process.StartInfo.Arguments += " " + commandLineArgs;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            // Redirection plus BeginOutputReadLine keeps the child from blocking on full stdout or
            // stderr pipes. Output accumulates in memory until it is read or cleared.
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.OutputDataReceived += Process_OutputDataReceived;
            process.ErrorDataReceived += Process_ErrorDataReceived;

            // create unique tmp dir and set TMP and TEMP env variables so STAT exe will use unique tmp dir
            // we use guid to ensure no possibility of collision with other temporary dirs
            _tmp_path = string.Format(@"{0}stat-{1}", Path.GetTempPath(), Guid.NewGuid().ToString());
            logger.Debug(string.Format("StatServer: Creating temp directory [{0}] for CLI", _tmp_path));
            Directory.CreateDirectory(_tmp_path);
            // TMP and TEMP point at a per-instance folder so engine temp files are isolated and
            // can be deleted on Dispose.
            process.StartInfo.EnvironmentVariables["TMP"] = _tmp_path;
            process.StartInfo.EnvironmentVariables["TEMP"] = _tmp_path;
            // Outside Windows a named pipe is a socket in TMPDIR (else TMP): keep it where this
            // process looks for it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                process.StartInfo.EnvironmentVariables["TMPDIR"] = Path.GetTempPath();

            logger.Debug(string.Format("StatServer: Starting Statistica Engine [{0}] with command line [{1}]", process.StartInfo.FileName, process.StartInfo.Arguments));
			process.Start();
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();

			return process;
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
			lock(_output_buff_lock)
			{
				// e.Data is null when the stream closes, and AppendLine then adds only a line
				// break.
				_std_err_buff.AppendLine(e.Data);
			}
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
			lock (_output_buff_lock)
			{
				_std_out_buff.AppendLine(e.Data);
			}
        }

        private NamedPipeClientStream ConnectPipe(string pipeName, int timeout_millis, Func<bool> check_cancelled)
        {
            NamedPipeClientStream pipe = new NamedPipeClientStream(".",
                                                                    pipeName,
                                                                    PipeDirection.InOut,
                                                                    PipeOptions.Asynchronous);

            int startTicks = Environment.TickCount;
            do
            {
                try
                {
                    // The sleep comes before each attempt, so connecting always costs at least 500
                    // ms. Connect(0) fails fast while the engine has not yet created the pipe.
                    System.Threading.Thread.Sleep(500);
                    pipe.Connect(0);

                    // Message mode exists only on Windows; replies are read up to '\n' either way.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        pipe.ReadMode = PipeTransmissionMode.Message;

                    return pipe;
                }
                catch (TimeoutException)
                {
                }

                // make sure process hasn't exited bc these would throw many exceptions in a tight 
                // loop that would pollute the log
                if (_statProcess.HasExited)
                {
                    string message = GetStdOut(false).Trim();
                    if (string.IsNullOrEmpty(message))
                        message = GetStdErr(false).Trim();
                    else
                        message += "\r\n" + GetStdErr(false).Trim();
                    string statMessage = "The STAT process terminated unexpectedly.";
                    if (!string.IsNullOrEmpty(message))
                        statMessage += "\r\nProgram output:\r\n" + message;
                    throw new EngineException(statMessage);
                }

                // only check timeout if we didn't succeed through process end
                if (Environment.TickCount - startTicks > timeout_millis)
                    throw new TimeoutException("Timeout occurred while waiting on the server to connect to the pipe");

            } while (check_cancelled == null || check_cancelled() == false);

            throw new OperationCanceledException();
        }

        /// <summary>
        /// Gets the version of the Statistica engine; first time any thread calls this function causes some IO 
        /// to get the version, then the version is cached and subsequent callers get the cached value
        /// </summary>
        /// <param name="timeout_millis">Timeout in milliseconds - you may need longer if the engine is busy.</param>
        /// <returns>Version of the Statistica engine or NULL if no engine is connected.</returns>
        public string GetVersionString(int timeout_millis)
        {
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;
            
            // as long as version stays the same over the life of the CLIRunner object (and it always will),
            // we can just cache it
            if (_versionString == null)
            {
                try
                {
                    // Buffers are cleared before and after the query so stdout holds only the
                    // version command's output, and leftover output does not leak to other
                    // callers.
                    ClearOutputBuffers();
                    if (_statProcess != null && _statProcess.HasExited == false)
                    {
                        int err = this.Execute("version", timeout_millis);
                        if (err == 0)
                        {
                            // the version output sometimes gets a few milliseconds behind this task execution
                            // wait a little bit for it to populate, otherwise we may end up returning empty values
                            // with no errors. Wait al little bit here to avoid returning that incomplete response. 
                            string version = GetStdOut().Trim();
                            // The reply can arrive before the async stdout events. Up to five 10
                            // ms retries, about 50 ms in all, give the output time to land.
                            for (int i = 0; i < 5 && string.IsNullOrEmpty(version); i++)
                            {
                                Thread.Sleep(10);
                                version = GetStdOut().Trim();
                            }

                            if (!string.IsNullOrEmpty(version))
                            {
                                _versionString = version;
                            }
                            else
                            {
                                this.logger.Error("StatServer: Failed to get version string from stat.exe std out. Returning null.");
                            }
                        }
                        else
                        {
                            this.logger.Error(String.Format("Error from version command; Error Code {0} Statistica log entries:\r\n{1}", err, GetStdErr().ToString()));
                        }
                    }
                }
                catch    (Exception ex)
                {
                    this.logger.Error("StatServer: Exception in GetVersionString. Returning null.", ex);
                }
                finally
                {
                    ClearOutputBuffers();
                }
            }

            return _versionString;
        }

        public int[] GetVersion(int timeout_millis)
        {
            if (timeout_millis < 0)
                timeout_millis = int.MaxValue;
            
            try
            {
                string strVersion = this.GetVersionString(timeout_millis);
                if (strVersion != null)
                {
                    string[] tmp = strVersion.Split('.');
                    int[] intVersion = new int[tmp.Length];

                    for (int i = 0; i < tmp.Length; i++)
                    {
                        intVersion[i] = int.Parse(tmp[i]);
                    }

                    return intVersion;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("StatServer: Exception in GetVersion. Returning null.", ex);
            }

            return null;
        }

        #endregion
    }
}
