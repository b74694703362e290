using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace PythonEngine
{
  internal class PythonInstallationInfo
  {
    public string InterpreterPath { get; set; }
    public string Version { get; set; }
    public string Name { get; set; }
    public PythonInstallationInfo()
    {
      InterpreterPath = String.Empty;
      Version = String.Empty;
      Name = String.Empty;
    }
    /// <summary>
    /// Returns false and leaves all properties empty unless the file exists, starts, and exits with
    /// code 0 within 30 seconds.
    /// </summary>
    public bool Initialize(string sEXE)
    {
      bool found = false;
      if (File.Exists(sEXE)) { // don't bother if executable does not exist
        try {
          using (Process p = new Process()) {
            p.StartInfo.FileName = sEXE;
            // The child prints only major.minor.micro, e.g. 3.8.10, so Version holds that string
            // once trimmed.
            p.StartInfo.Arguments = "-c \"import sys; print ('%d.%d.%d' % (sys.version_info[0], sys.version_info[1], sys.version_info[2]))\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // Output is read in the background while we wait, so a full pipe cannot block the child
            // while we wait on it.
            Stopwatch sw = Stopwatch.StartNew();
            Task<string> outputTask = p.StandardOutput.ReadToEndAsync();
            // A hang past 30000 ms or a nonzero exit leaves the instance unset.
            if (p.WaitForExit(30000) && outputTask.Wait((int)Math.Max(0, 30000 - sw.ElapsedMilliseconds)) && p.ExitCode == 0) { // seems like a working executable
              string output = outputTask.Result;
              this.InterpreterPath = sEXE;
              this.Version = output.Trim();
              this.Name = "Python - " + this.Version;
              found = true;
            }
          }
        }
        catch (Exception) {
          // don't crash if there are exceptions trying to run Python
        }
      }
      return found;
    }
    public override string ToString()
    {
      return Name + " [" + InterpreterPath + "]";
    }
  }
}
