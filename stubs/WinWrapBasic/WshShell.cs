// Stands in for Windows Script Host's WScript.Shell object, which macros make with CreateObject("WScript.Shell"):
// only Exec, which starts a command line (the program, then its arguments) and gives back the running program
// (WshScriptExec): its standard output and error as text streams read to the end (ReadAll), Status (0 while it
// runs, 1 when it has ended) and ExitCode.
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace wb9ent
{
    [ProgId("WScript.Shell")]
    public class WshShell
    {
        public WshScriptExec Exec(string Command)
        {
            string command = Command.Trim(), program;
            int end = command.StartsWith("\"") ? command.IndexOf('"', 1) + 1 : command.IndexOf(' ');
            if (end <= 0)
                end = command.Length;
            program = command.Substring(0, end).Trim('"');
            var info = new ProcessStartInfo(program, command.Substring(end).Trim())
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true,
            };
            return new WshScriptExec(Process.Start(info));
        }
    }

    public class WshScriptExec
    {
        readonly Process process;

        public WshScriptExec(Process process)
        {
            this.process = process;
            StdOut = new TextStream(process.StandardOutput.ReadToEndAsync());
            StdErr = new TextStream(process.StandardError.ReadToEndAsync());
        }

        public TextStream StdOut { get; }
        public TextStream StdErr { get; }
        public int Status => process.HasExited ? 1 : 0;
        public int ExitCode => process.HasExited ? process.ExitCode : 0;
        public int ProcessID => process.Id;
    }

    public class TextStream
    {
        readonly Task<string> text;

        public TextStream(Task<string> text) { this.text = text; }

        public string ReadAll() => text.Result;
    }
}
