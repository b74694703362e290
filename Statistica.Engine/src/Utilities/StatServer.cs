using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;

namespace Statistica.Utilities
{
    /// <summary>
    /// Class managing a STAT process, and communication with it via named pipe IPC.
    /// </summary>
    public class StatServer : IDisposable 
    {
        string _pipeName;
        Process _statProcess;
        NamedPipeClientStream _pipe;
        StreamWriter _writer;

        StringBuilder _std_out_buff = new StringBuilder();
        StringBuilder _std_err_buff = new StringBuilder();
        object _output_buff_lock = new object();

        CLICommonOptions _opts;

        string _engine_path;

        string _tmp_path;


        /// <summary>
        /// Create a STAT server and do not start it.
        /// Invoke the Init method to start the server.
        /// </summary>
        public StatServer() 
        { 
        }

        /// <summary>
        /// Create a STAT server and initialize it.
        /// You should dispose of the instance when you are done with it to terminate the STAT server process.
        /// </summary>
        /// <param name="enginePath">Path to stat.exe. If null or empty, the assembly will try to find the Statistica installation directory using the STATISTICA_HOME environment variable (if set in the environment), or it will assume stat.exe is in the PATH. This overload will not pass any parameters to the startup of stat.exe in listen mode. Parameters for starting as well as for initialization of Statistica in listen mode can be supplied with the other overload of the Init method which accepts a CLICommonOptions parameter. </param>
        /// <param name="pipeName">Name of the server pipe. If null or empty, this will default to stat-{guid}, where {guid} is a random guid. In any case, pipeName must be unique and unused at the time this is called. </param>
        /// <param name="args">Additional command line arguments to start Statistica in listen mode.</param>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        public StatServer(string enginePath, string pipeName, string[] args,
            Func<bool> check_cancelled = null)
        {
            try
            {
                Init(enginePath, pipeName, args, check_cancelled);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Common implementation for starting up the STAT process and connecting the I/O pipe.
        /// </summary>
        void DoInit(string enginePath, string pipeName, string commandLine, Func<bool> check_cancelled = null)
        {
            

            _engine_path = enginePath;

            // Pipe name
            if (string.IsNullOrEmpty(pipeName))
            {
                _pipeName = "stat-" + Guid.NewGuid().ToString();
            }
            else
            {
                _pipeName = pipeName;
                // Only the part after the last backslash is kept, so "\\.\pipe\abc" and "abc" both
                // give "abc". The client stream needs the bare name, and the engine gets the full
                // "\\.\pipe\" form built below.
                var p = pipeName.LastIndexOf("\\");
                if (p >= 0)
                {
                    _pipeName = pipeName.Substring(p+1);
                }
            }

            // Start the process and connect the I/O pipe
            _statProcess = CreateSTATProcess(@"\\.\pipe\" + _pipeName, enginePath, commandLine);
            // This must come after the process is created, because ConnectPipe reads
            // _statProcess.HasExited while it retries.
            _pipe = ConnectPipe(_pipeName, check_cancelled);
            Thread.Sleep(10);
            _writer = new StreamWriter(_pipe);            
        }

        /// <summary>
        /// Initialize a STAT server. This overload will not pass any parameters to the startup of stat.exe in listen mode. Parameters for starting as well as for initialization of Statistica in listen mode can be supplied with the other overload of the Init method which accepts a CLICommonOptions parameter.
        /// </summary>
        /// <param name="enginePath">Path to stat.exe. If null or empty, the assembly will try to find the Statistica installation directory using the STATISTICA_HOME environment variable (if set in the environment), or it will assume stat.exe is in the PATH. This overload will not pass any parameters to the startup of stat.exe in listen mode. Parameters for starting as well as for initialization of Statistica in listen mode can be supplied with the other overload of the Init method which accepts a CLICommonOptions parameter.</param>
        /// <param name="pipeName">Name of the server pipe. If null or empty, this will default to stat-{guid}, where {guid} is a random guid. In any case, pipeName must be unique and unused at the time this is called. </param>
        /// <param name="args">Additional command line arguments to start Statistica in listen mode.</param>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        public void Init(string enginePath, string pipeName, string[] args,
            Func<bool> check_cancelled = null)
        {
            // string.Join throws ArgumentNullException when args is null. Pass an empty array for
            // no arguments.
            DoInit(enginePath, pipeName, string.Join(" ", args), check_cancelled);
        }

        /// <summary>
        /// Initialize a STAT server.
        /// </summary>
        /// <param name="opts">Parameters for Statistica.
        /// The opts.ForListen_PreInitParameterString parameter (if supplied) is used on the command line to start stat.exe in listen mode. 
        /// opts.ForListen_PostInitParameterString (if supplied) is sent to Statistica in listen mode after connecting to the IPC pipe.
        /// The other parameters in opts, if any, are supplied to the listening stat.exe process after initialization in listen mode and .
        /// </param>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        public void Init(CLICommonOptions opts, Func<bool> check_cancelled = null)
        {
            // A null pipe name makes DoInit pick a random "stat-{guid}" name.
            DoInit(opts.EnginePath, null, opts.GetCommonOptionsCmdLineForListenModeStartup(), check_cancelled);

            // Parameters for initialization in listen mode, after connecting to the pipe.
            _opts = opts;
            var initcmd = String.Format("initialize {0}", opts.GetCommonOptionsCmdLineForListenModeInitialization());
            // Any reply other than 0 counts as failure. The long timeout covers the engine's
            // startup work before it answers.
            if (SendMessageAndGetReply(initcmd, 60000, check_cancelled) != 0) // 60 sec timout (for license server startup)
            {
                throw new Exception("Error initializing Statistica in listen mode");
            }
        }

        /// <summary>
        /// Terminate the process、if running、and clean up resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (_writer != null) _writer.Dispose();
                    if (_pipe != null) _pipe.Dispose();
                    if (_statProcess != null)
                    {
                        // The handlers are unhooked before the buffers are set to null below.
                        // Otherwise a late output line would append to a null builder on a
                        // thread-pool thread.
                        _statProcess.OutputDataReceived -= Process_OutputDataReceived;
                        _statProcess.ErrorDataReceived -= Process_ErrorDataReceived;
                        // The writer and pipe are already closed at this point, so the engine's
                        // pipe is disconnected while it gets one second to exit on its own.
                        if (!_statProcess.WaitForExit(1000))
                        {
                            // Hard-kill the process if it fails to shut down after 1 second.
                            _statProcess.Kill();
                            _statProcess.WaitForExit(2000);                            
                        }
                        _statProcess.Dispose();
                        // The folder is removed only after the process has exited or been killed,
                        // and only on this disposing path. Delete failures are ignored so that
                        // Dispose never throws for them.
                        if ((_tmp_path != null) && Directory.Exists(_tmp_path))
                        {
                            try 
                            {
                                Directory.Delete(_tmp_path, true);
                            }
                            catch 
                            {
                            }
                        }
                    }
                }
                // References are cleared on both paths. After this, GetStdOut, GetStdErr,
                // SendMessage, GetReply and Alive throw ObjectDisposedException.
                _writer     = null;
                _pipe       = null;
                _statProcess = null;
                _pipeName   = null;
                _std_out_buff = null;
                _std_err_buff = null;

                disposed     = true;
            }
        }
        private bool disposed;
        ~StatServer()
        {
            // The finalizer path only drops references. It neither kills the process nor deletes
            // the temp folder, so callers must call Dispose.
            Dispose(false);
        }
        /// <summary>
        /// Terminate the process、if running、and clean up resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Returns the options passed to Init, if any.
        /// </summary>
        public CLICommonOptions CommonOptions { get { return _opts; } }

        /// <summary>
        /// Returns the path to stat.exe, if known.
        /// </summary>
        public string EnginePath { get { return _engine_path; } }

        /// <summary>
        /// Clear the output buffers for stdout and stderr.
        /// </summary>
        public void ClearOutputBuffers()
        {
            lock (_output_buff_lock)
            {
                _std_out_buff.Clear();
                _std_err_buff.Clear();
            }
        }

        /// <summary>
        /// Returns the stdout output buffered so far.
        /// </summary>
        /// <param name="bClearBuffer">if true, clears the buffer after retrieving the data, otherwise it's left intact.</param>
        public string GetStdOut(bool bClearBuffer = true)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");

            string r;
            lock (_output_buff_lock) 
            {
                r = _std_out_buff.ToString();
                if (bClearBuffer) _std_out_buff.Clear();
            }

            return r;
        }

        /// <summary>
        /// Returns the stderr output buffered so far.
        /// </summary>
        /// <param name="bClearBuffer">if true, clears the buffer after retrieving the data, otherwise it's left intact.</param>
        public string GetStdErr(bool bClearBuffer = true)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");

            string r;
            lock (_output_buff_lock) 
            {
                r = _std_err_buff.ToString();
                if (bClearBuffer) _std_err_buff.Clear();
            }

            return r;
        }


        /// <summary>
        /// Sends a message to the STAT server process.
        /// </summary>
        public void SendMessage(string msg)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");

            // Send request
            _writer.WriteLine(msg);
            _writer.Flush();
        }

        /// <summary>
        /// Awaits an error code replay fromt he STAT server, with a timeout
        /// </summary>
        /// <param name="timeout_millis">Timeout in milliseconds.</param>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        /// <returns>The error code.</returns>
        public int GetReply(int timeout_millis, Func<bool> check_cancelled = null)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");

            int start = Environment.TickCount;

            // Await reply from server
            var buff = new byte[16];
            var readTask = _pipe.ReadAsync(buff, 0, buff.Length);
            while (!readTask.Wait(500))
            {
                if (check_cancelled != null && check_cancelled())
                {
                    throw new OperationCanceledException();
                }

                // The subtraction of TickCount values stays correct across its int wrap-around,
                // because the default unchecked arithmetic wraps too. The wait is checked every
                // 500 ms, so a 60000 ms timeout can fire anywhere up to about 60500 ms.
                if (Environment.TickCount - start > timeout_millis)
                {
                    throw new TimeoutException("The task timed out");
                }
            }

            

            // Retrieve result
            var bytesRead = readTask.Result;

            if (readTask.IsFaulted)
                throw readTask.Exception;

            // Read the reply from the pipe
            StringBuilder tmp = new StringBuilder();
            // The reply is read in 16-byte chunks until a chunk ends in '\n'. For example, "0\r\n"
            // is 3 bytes, takes one read and trims to "0". Reads after the first one block with no
            // timeout or cancellation check. A read of 0 bytes means the other end closed, which
            // leaves an empty response.
            while (bytesRead > 0) {
                tmp.Append(Encoding.UTF8.GetString(buff, 0, bytesRead));
                if (buff[bytesRead - 1] == '\n')
                    break; // Check for newline: this is STAT's message separator
                bytesRead = _pipe.Read(buff, 0, buff.Length); // Read remainder of the reply	
            }
            var response = tmp.ToString().TrimEnd(new char[] { '\r', '\n' });
            if (response.Length == 0)
            {
                throw new Exception("No reply received from Statistica engine; Statistica engine might have ended or crashed. Contact TIBCO Support if the issue persists. ");
            }

            // The reply must be a plain integer, or int.Parse throws FormatException.
            return int.Parse(response);
        }

        /// <summary>
        /// Sends a command message to the STAT server process and awaits its reply.
        /// </summary>
        /// <param name="timeout_millis">Timeout in milliseconds.</param>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        /// <returns>The error code.</returns>
        public int SendMessageAndGetReply(string msg, int timeout_millis, Func<bool> check_cancelled = null)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");

            SendMessage(msg);
            return GetReply(timeout_millis, check_cancelled);
        }
        
        /// <summary>
        /// Returns true iff the pipe and process are still alive
        /// </summary>
        public bool Alive
        {
            get
            {
                if (disposed) throw new ObjectDisposedException("StatServer");

                try
                {
                    // The && chain stops at a dead process or a disconnected pipe, so nothing is
                    // written then. A timeout after 1000 ms, a broken pipe or a non-numeric reply
                    // all count as not alive.
                    return !_statProcess.HasExited && _pipe.IsConnected &&
                        SendMessageAndGetReply("alive", 1000) == 0;
                }
                catch (Exception) { }
                return false;
            }
        }

        /// <summary>
        /// Create (and run) a process that starts the STAT server.
        /// </summary>
        Process CreateSTATProcess(string pipeName, string enginePath, string commandLineArgs)
        {
            if (disposed) throw new ObjectDisposedException("StatServer");


            var ret = new Process();

            // Default path to engine if needed
            if (string.IsNullOrEmpty(enginePath))
            {
                var stat = "stat.exe";
                var home = Environment.GetEnvironmentVariable("STATISTICA_HOME");
                if (home != null)
                {
                    enginePath = Path.Combine(home, stat);
                }
                else
                {
                    // Without STATISTICA_HOME, the bare file name makes process start-up search
                    // the usual locations, including PATH.
                    enginePath = stat;
                }
            }
            // This stores the resolved path, so EnginePath reports what was actually started, not
            // the caller's null or empty value.
            _engine_path = enginePath;

            // Configure STAT process
            ret.StartInfo.FileName = enginePath;
            // Here pipeName is the full "\\.\pipe\name" form built by DoInit.
            // Outside Windows the argument string is split the way a shell does, so a backslash escapes the
            // next character there and the pipe path needs them doubled.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                pipeName = pipeName.Replace("\\", "\\\\");
            ret.StartInfo.Arguments = "listen " + pipeName;
            ret.StartInfo.Arguments += " " + commandLineArgs;
            ret.StartInfo.CreateNoWindow = true;
            // UseShellExecute must be false for stream redirection and for the
            // EnvironmentVariables set below to take effect.
            ret.StartInfo.UseShellExecute = false;
            ret.StartInfo.RedirectStandardOutput = true;
            ret.StartInfo.RedirectStandardError = true;
            ret.OutputDataReceived += Process_OutputDataReceived;
            ret.ErrorDataReceived += Process_ErrorDataReceived;

            // Temp directory for the process: a different one is created for each server instance.
            _tmp_path = string.Format("{0}stat-{1}", Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(_tmp_path);            
            // TMP and TEMP are both pointed at the per-instance folder, so the engine's temporary
            // files end up where Dispose deletes them.
            ret.StartInfo.EnvironmentVariables["TMP"] = _tmp_path;
            ret.StartInfo.EnvironmentVariables["TEMP"] = _tmp_path;
            // Outside Windows a named pipe is a socket in TMPDIR (else TMP): keep it where this
            // process looks for it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                ret.StartInfo.EnvironmentVariables["TMPDIR"] = Path.GetTempPath();

            // Start STAT process
            ret.Start();

            // Capture its stdout and stderr
            ret.BeginOutputReadLine();
            // Asynchronous line reading can only begin after Start. Without it, the redirected
            // streams are never drained and the events never fire.
            ret.BeginErrorReadLine();

            return ret;
        }


        /// <summary>
        /// Invoked by the STAT process object every time a line is written to its standard error output
        /// </summary>
        void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Triggered when a line is written to output
            lock (_output_buff_lock)
            {
                // e.Data is null when the stream ends. AppendLine(null) then adds only a line
                // break.
                _std_err_buff.AppendLine(e.Data);
            }
        }

        /// <summary>
        /// Invoked by the STAT process object every time a line is written to its standard output
        /// </summary>
        void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Triggered when a line is written to output
            lock (_output_buff_lock)
            {
                // Runs on a thread-pool thread, which is why the buffer lock is shared with the
                // readers.
                _std_out_buff.AppendLine(e.Data);
            }
        }

        /// <summary>
        /// Create the communication pipe on the client (STAT) side.
        /// </summary>
        /// <param name="check_cancelled">Function that checks if the operation has been cancelled.</param>
        private NamedPipeClientStream ConnectPipe(string pipeName, Func<bool> check_cancelled)
        {                
            // STAT-side client pipe
            var ret = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                        
            // Each attempt sleeps 500 ms and then tries Connect(0). Connect(0) throws
            // TimeoutException at once if the engine has not created its pipe yet. Overall, about
            // 10 s is allowed.
            var start = Environment.TickCount;
            do
            {
                try
                {
                    // Wait for server to connect on the other side
                    Thread.Sleep(500);
                    ret.Connect(0);
                }
                catch (TimeoutException)
                {
                    // Check if process is still alive (hasn't failed already)
                    if (_statProcess.HasExited)
                    {
                        // Output collected so far from stdout and stderr is joined into the
                        // exception text, because an early exit usually explains itself there. The
                        // buffers are left intact.
                        var stdOut = GetStdOut(false).Trim();
                        if (String.IsNullOrEmpty(stdOut))
                        {
                            stdOut = GetStdErr(false).Trim();
                        }
                        else
                        {
                            stdOut = stdOut + "\r\n" + GetStdErr(false).Trim();
                        }
                        string msg = "The STAT process terminated unexpectedly.";
                        if (!String.IsNullOrEmpty(stdOut))
                        {
                            msg = msg + "\r\nProgram output:\r\n" + stdOut;
                        }
                        throw new Exception(msg);
                    }
                    if (Environment.TickCount - start > 10000)
                    {
                        throw new TimeoutException("Timeout occurred while waiting on the server to connect to the pipe");
                    }
                    // In a do-while, continue jumps to the loop condition, so cancellation is
                    // checked before every retry.
                    continue;
                }

                // Set message mode
                // Message mode exists only on Windows; replies are read up to '\n' either way.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    ret.ReadMode = PipeTransmissionMode.Message;

                return ret;
            } while (check_cancelled == null || !check_cancelled());

            // Reached only when check_cancelled returns true between attempts.
            throw new OperationCanceledException();
        }        
    }
    
}
