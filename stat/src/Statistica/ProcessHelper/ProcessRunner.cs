/*
 * Runs one child program with its window hidden, optionally on a desktop of its own with a chosen
 * heap size, and copies its standard output and error line by line into two TextWriters. Run
 * drives the sequence: create two anonymous pipes, then a desktop and a job object that kills its
 * processes when closed, then one reader thread per pipe. It then launches the child suspended
 * with the pipes' write ends as its handles, puts it in the job, resumes it, closes the parent's
 * write ends, waits for exit and joins the readers. The exit code reaches Run through the Exited
 * handler, which stores it in ExitCode.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Statistica.WinAPI;

namespace Statistica.ProcessHelper
{
	class ProcessRunner
	{
		public string Program { get; private set; }
		public string CommandLineArgs { get; private set; }
		public UInt32 DesktopHeapKB { get; private set; }
		public TextWriter StdOutWriter { get; private set; }
		public TextWriter StdErrWriter { get; private set; }
		public int ExitCode { get; private set; }
		public ProcessRunner( string program, string commandLineArgs, int desktopHeapKB, TextWriter stdOutWriter, TextWriter stdErrWriter )
		{
			Program = program;
			CommandLineArgs = commandLineArgs;
			// The cast is unchecked, so a negative argument wraps. For example, -1 becomes
			// 4294967295, which Run then passes to Create as a heap size.
			DesktopHeapKB = ( uint )desktopHeapKB;
			StdOutWriter = stdOutWriter;
			StdErrWriter = stdErrWriter;
		}

		/// <summary>
		/// ReadLine returns null only once every write end of the pipe is closed. A read error also
		/// just ends the thread quietly.
		/// </summary>
		private static void PipeReadThreadProc( TextReader reader, TextWriter writer )
		{
			try
			{
				string strLine;
				while( ( strLine = reader.ReadLine() ) != null )
				{
					writer.WriteLine( strLine );
				}
			}
			catch( Exception )
			{
				// don't need to do anything, just exit when the pipe is closed due to the process ending
			}
		}

		public int Run()
		{
			WinHandle hChildOutputReadStdRedirect;
			WinHandle hChildOutputWriteStdRedirect;

			WinHandle hChildOutputReadStdErrRedirect;
			WinHandle hChildOutputWriteStdErrRedirect;
			CreatePipes( out hChildOutputReadStdRedirect, out hChildOutputWriteStdRedirect, out hChildOutputReadStdErrRedirect, out hChildOutputWriteStdErrRedirect );

			using( Desktop desktop = new Desktop() )
			{
				// With 0 no desktop is created and Name stays null. CreateProcess then leaves
				// lpDesktop unset, so the child inherits the parent's desktop.
				if( DesktopHeapKB > 0 )
				{
					desktop.Create( DesktopHeapKB );
				}

				// Leaving this block closes the job handle, and KillOnJobClose then terminates any
				// process still in the job, such as children the program left running.
				using( WinHandle hJob = CreateJob() )
				{
					// The readers start before the child exists and block in ReadLine until output
					// arrives, so the child's writes always have a reader draining the pipe.
					Thread stdOutThread = CreateOuputRedirectionThread( hChildOutputReadStdRedirect, StdOutWriter, "StdOutRedirector" );
					Thread stdErrThread = CreateOuputRedirectionThread( hChildOutputReadStdErrRedirect, StdErrWriter, "StdErrRedirector" );

					Process process;
					try
					{
						process = CreateProcess( hJob, hChildOutputWriteStdRedirect, hChildOutputWriteStdErrRedirect, desktop.Name );
					}
					finally
					{
						// Our copies of the write ends must close once the child holds its own,
						// or when creating it fails; otherwise ReadLine never reaches end of
						// stream and the reader threads never end.
						hChildOutputWriteStdRedirect.Close();
						hChildOutputWriteStdErrRedirect.Close();
					}

					process.WaitForExit();

					// Joining after the exit makes sure every line still in the pipes has reached
					// the TextWriters before the exit code is returned.
					stdOutThread.Join();
					stdErrThread.Join();

					return ExitCode;
				}
			}
		}

		private static Thread CreateOuputRedirectionThread( WinHandle hReadPipe, TextWriter ouputWriter, string threadName )
		{
			// ownsHandle is false, so the stream never closes the pipe; the WinHandle remains the
			// owner of the raw handle.
			Microsoft.Win32.SafeHandles.SafeFileHandle safeFileHandleStdOut = new Microsoft.Win32.SafeHandles.SafeFileHandle( hReadPipe.Handle, false );
			StreamReader stdOutReader = new StreamReader( new FileStream( safeFileHandleStdOut, System.IO.FileAccess.Read, 1024, false ) );
			Thread threadOutput = new Thread( () => PipeReadThreadProc( stdOutReader, ouputWriter ) ) { Name = threadName };
			threadOutput.Start();
			return threadOutput;
		}

		private WinHandle CreateJob()
		{
			// If CreateJobObject fails, the WinHandle holds zero and is still returned;
			// CreateProcess then skips assigning the child to a job.
			WinHandle hJob = new WinHandle( API.CreateJobObject( System.IntPtr.Zero, null ) );
			if( hJob.Handle != System.IntPtr.Zero )
			{
				JOBOBJECT_EXTENDED_LIMIT_INFORMATION jobLimits = new JOBOBJECT_EXTENDED_LIMIT_INFORMATION();
				// KillOnJobClose ends every process in the job when the last job handle closes, so
				// the child does not outlive the runner.
				jobLimits.BasicLimitInformation.LimitFlags = JOBOBJECTLIMIT.KillOnJobClose;
				using( StructPtr<JOBOBJECT_EXTENDED_LIMIT_INFORMATION> limitsPtr = new StructPtr<JOBOBJECT_EXTENDED_LIMIT_INFORMATION>( jobLimits ) )
				{
					API.SetInformationJobObject( hJob.Handle, JOBOBJECTINFOCLASS.ExtendedLimitInformation, limitsPtr.Ptr, ( uint )limitsPtr.Size );
				}
			}
			return hJob;
		}

		private Process CreateProcess( WinHandle hJob, WinHandle hChildStdOut, WinHandle hChildStdErr, string strDesktopName )
		{
			// create process
			StartupInfo info = new StartupInfo();
			info.cb = ( uint )System.Runtime.InteropServices.Marshal.SizeOf<StartupInfo>( info );
			// STARTF_USESTDHANDLES makes the child use the three handles below, and
			// STARTF_USESHOWWINDOW makes wShowWindow (SW_HIDE) take effect.
			info.dwFlags = API.STARTF_USESTDHANDLES | API.STARTF_USESHOWWINDOW;
			info.hStdOutput = hChildStdOut.Handle;
			// Only output and error are redirected; standard input is the parent's own.
			info.hStdInput = API.GetStdHandle( API.STD_INPUT_HANDLE );
			info.hStdError = hChildStdErr.Handle;
			info.wShowWindow = API.SW_HIDE;

			if( !string.IsNullOrEmpty( strDesktopName ) )
			{
				info.lpDesktop = strDesktopName;
			}

			ProcessInfo pi = new ProcessInfo();
			using( StructPtr<StartupInfo> infoPtr = new StructPtr<StartupInfo>( info ) )
			{
				// The program path is quoted so that spaces in it survive, and the arguments are
				// appended as given. For example, C:\Apps\my tool.exe with -v gives "C:\Apps\my
				// tool.exe" -v.
				string strCmdLine = string.Format( "\"{0}\" {1}", Program, CommandLineArgs );
				// Inheritance must be on for the pipe write ends to reach the child.
				// CREATE_SUSPENDED keeps the child from running any code before it is placed in
				// the job.
				if( !API.CreateProcess( null,  // no module
									 strCmdLine, // command line
									 IntPtr.Zero,	     // process handle not inheritable
									 IntPtr.Zero,		// thread handle not inheritable
									 true,         // we're explicitly inheriting our stdout handle
									 (uint)( API.CREATE_SUSPENDED | API.NORMAL_PRIORITY_CLASS | API.CREATE_NO_WINDOW ),
									 IntPtr.Zero,		 // use our environment variables
									 null,			// don't specify an alternate directory than our current directory
									 infoPtr.Ptr,
									 out pi ) )
				{
					throw new Exception( string.Format( "Failed to create process in CProcessRunner. Last Error = {0}", Marshal.GetLastWin32Error() ) );
				}
			}
			// The raw process and thread handles are closed on leaving this block; the Process
			// object opens its own handle by id.
			using( WinHandle hProcess = new WinHandle( pi.hProcess ) )
			using( WinHandle hThread = new WinHandle( pi.hThread ) )
			{
				Process process = Process.GetProcessById( ( int )API.GetProcessId( hProcess.Handle ) );
				process.EnableRaisingEvents = true;
				// The handler is attached while the child is still suspended, so the child cannot
				// exit before the handler is subscribed.
				process.Exited += ChildProcess_Exited;

				// Only if we have a job handle, assign the process to the job handle
				if( hJob.Handle != IntPtr.Zero )
				{
					API.AssignProcessToJobObject( hJob.Handle, pi.hProcess );
				}

				// ResumeThread returns the previous suspend count, or 0xFFFFFFFF on failure. If
				// this throws after the child was put in the job, the suspended child is killed
				// when Run disposes the job handle.
				if( API.ResumeThread( pi.hThread ) == 0xFFFFFFFF )
				{
					throw new Exception( string.Format( "Failed to resume thread in CProcessRunner. Last Error = {0}", Marshal.GetLastWin32Error() ) );
				}

				return process;
			}
		}

		private void ChildProcess_Exited( object sender, EventArgs e )
		{
			if( sender is Process process )
			{
				// Runs when the child exits and is the only place ExitCode is set; Run returns
				// this value.
				ExitCode = process.ExitCode;
			}
		}

		/// <summary>
		/// Both pipes are created with inheritable handles so their write ends can pass to the
		/// child. The read ends are duplicated as non-inheritable, and the inheritable originals
		/// close when the TMP wrappers are disposed at the end of this block. As a result the child
		/// inherits only the write ends.
		/// </summary>
		private void CreatePipes( out WinHandle hOutputRead, out WinHandle hOutputWrite, out WinHandle hErrorRead, out WinHandle hErrorWrite )
		{
			using( WinHandle hOutputReadTMP = new WinHandle() )
			using( WinHandle hErrorReadTMP = new WinHandle() )
			{
				// Set up the security attributes struct.
				SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
				sa.nLength = Marshal.SizeOf(sa);
				sa.lpSecurityDescriptor = IntPtr.Zero;
				sa.bInheritHandle = 1;

				// Create the child output pipe.
				nint hOutputReadTMP_ptr, hOutputWrite_ptr;
				// A buffer size of 0 asks for the system's default pipe buffer.
				if( !API.CreatePipe( out hOutputReadTMP_ptr, out hOutputWrite_ptr, ref sa, 0 ) )
				{
					throw new Exception( string.Format( "Failed to create the std out pipe in ProcessRunner; last error = {0}", Marshal.GetLastWin32Error() ) );
				}
				hOutputReadTMP.Attach( hOutputReadTMP_ptr );
				hOutputWrite = new WinHandle( hOutputWrite_ptr );

				// Create the child error pipe.
				nint hErrorReadTMP_ptr, hErrorWrite_ptr;
				if( !API.CreatePipe( out hErrorReadTMP_ptr, out hErrorWrite_ptr, ref sa, 0 ) )
				{
					throw new Exception( string.Format( "Failed to create the std err pipe in ProcessRunner; last error = {0}", Marshal.GetLastWin32Error() ) );
				}
				hErrorReadTMP.Attach( hErrorReadTMP_ptr );
				hErrorWrite = new WinHandle( hErrorWrite_ptr );

				// Create new output read handle and the input write handles. Set
				// the Properties to FALSE. Otherwise, the child inherits the
				// properties and, as a result, non-closeable handles to the pipes
				// are created.
				nint hOutputRead_ptr;
				// With DUPLICATE_SAME_ACCESS the access argument of 0 is ignored, and the copy
				// gets the same rights as the original.
				if( !API.DuplicateHandle( API.GetCurrentProcess(),
										hOutputReadTMP.Handle,
										API.GetCurrentProcess(),
										out hOutputRead_ptr,
										0,
										false,   // not inherited
										API.DUPLICATE_SAME_ACCESS ) )
				{
					throw new Exception( string.Format( "Failed to duplicate the std out read pipe in ProcessRunner; last error = {0}", Marshal.GetLastWin32Error() ) );
				}
				hOutputRead = new WinHandle( hOutputRead_ptr );

				nint hErrorRead_ptr;
				if( !API.DuplicateHandle( API.GetCurrentProcess(),
										hErrorReadTMP.Handle,
										API.GetCurrentProcess(),
										out hErrorRead_ptr,
										0,
										false,   // not inherited
										API.DUPLICATE_SAME_ACCESS ) )
				{
					throw new Exception( string.Format( "Failed to duplicate the std err read pipe in ProcessRunner; last error = {0}", Marshal.GetLastWin32Error() ) );
				}
				hErrorRead = new WinHandle( hErrorRead_ptr );
			}
		}
	}
}
