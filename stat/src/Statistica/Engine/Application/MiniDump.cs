// A minidump of this process (Program.Main, the unhandled exception handler and listen mode),
// named after a prefix, written by dbghelp.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Statistica.Engine.Application
{
    public static class MiniDump
    {
        private const int MiniDumpWithFullMemory = 2;

        [DllImport("dbghelp.dll", SetLastError = true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, uint processId, SafeFileHandle hFile, int dumpType, IntPtr exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);

        /// <summary>
        /// prefix-PID-yyyyMMdd-HHmmss.dmp in the temporary directory.
        /// </summary>
        public static string GetDumpFilePathname(string prefix)
        {
            return Path.Combine(Path.GetTempPath(), string.Format("{0}-{1}-{2:yyyyMMdd-HHmmss}.dmp", prefix, Process.GetCurrentProcess().Id, DateTime.Now));
        }

        /// <summary>
        /// False when no dump was written; it is called while handling an exception, so it throws
        /// none of its own.
        /// </summary>
        public static bool MiniDumpToFile(string fileName)
        {
            try
            {
                using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                {
                    Process process = Process.GetCurrentProcess();
                    if (MiniDumpWriteDump(process.Handle, (uint)process.Id, file.SafeFileHandle, MiniDumpWithFullMemory, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                File.Delete(fileName);
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
