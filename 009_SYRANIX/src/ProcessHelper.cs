using System;
using System.Runtime.InteropServices;

namespace SYRANIX
{
    /// <summary>
    /// Starts the program again in GUI mode (kernel32 CreateProcess).
    /// </summary>
    internal static class ProcessHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct PROCESS_INFORMATION
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public int dwProcessId;
            public int dwThreadId;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct STARTUPINFO
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
            public short wShowWindow, cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
        }

        /// <summary>
        /// CreateProcess's arguments, started through Process.Start so that it runs where kernel32
        /// is not (under Mono the runtime is the process, so the program's own path comes first).
        /// </summary>
        public static bool CreateProcess(string lpApplicationName, string lpCommandLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags,
                                         IntPtr lpEnvironment, string lpCurrentDirectory, ref STARTUPINFO lpStartupInfo, out PROCESS_INFORMATION lpProcessInformation)
        {
            lpProcessInformation = new PROCESS_INFORMATION();
            if (Type.GetType("Mono.Runtime") != null)
                lpCommandLine = "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\" " + lpCommandLine;
            var psi = new System.Diagnostics.ProcessStartInfo(lpApplicationName, lpCommandLine) { UseShellExecute = false, WorkingDirectory = lpCurrentDirectory };
            var p = System.Diagnostics.Process.Start(psi);
            if (p == null)
                return false;
            lpProcessInformation.dwProcessId = p.Id;
            return true;
        }
    }
}
