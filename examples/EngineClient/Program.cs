// Does a client program's part for the engine client library (Statistica.Engine): starts
// stat.exe in listen mode through StatisticaEngine.NewBuilder()...BuildAndInitialize() and runs the
// steps named on the command line, in order, over the pipe, printing what each one returns.
//   EngineClient.exe STAT_EXE STEP...
//   steps: run OBJECT [--engine NAME]   run a script/macro/workspace
//          setenv NAME=VALUE            set an environment variable in the engine process
//          setcwd DIR                   change the engine's working directory
//          version                      print the engine's version
//          kill                         kill stat.exe from outside, as a crash would
//          ready                        print whether the engine answers
// After "kill" the next step that talks to the engine starts a new stat.exe (AutoRestart).
using System;
using System.IO;
using Statistica.Engine;

namespace EngineClient
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: EngineClient.exe STAT_EXE [run OBJECT [--engine NAME] | setenv NAME=VALUE | setcwd DIR | version | kill | ready]...");
                return 2;
            }
            using (var engine = StatisticaEngine.NewBuilder()
                .WithLogger(new ConsoleLogger(LogLevel.INFO))
                .AddInitializationOpts().WithEnginePath(Path.GetFullPath(args[0])).Done()
                .BuildAndInitialize())
            {
                Console.WriteLine("started stat.exe pid {0}", EngineProcess.Find());
                for (int i = 1; i < args.Length; i++)
                {
                    ExecutionResult result = null;
                    string step = args[i];
                    switch (step)
                    {
                        case "run":
                            var run = RunOptions.NewBuilder(args[++i]);
                            if (i + 2 < args.Length && args[i + 1] == "--engine")
                            {
                                run.WithScriptEngine(args[i + 2]);
                                i += 2;
                            }
                            result = engine.Run(run.Build());
                            break;
                        case "setenv":
                            var kv = args[++i].Split(new[] { '=' }, 2);
                            result = engine.SetEnvVar(kv[0], kv[1]);
                            break;
                        case "setcwd":
                            result = engine.SetEngineWorkingDirectory(Path.GetFullPath(args[++i]));
                            break;
                        case "version":
                            Console.WriteLine("version: {0}", engine.GetVersionString());
                            break;
                        case "kill":
                            int pid = EngineProcess.Find();
                            EngineProcess.Kill(pid);
                            Console.WriteLine("killed stat.exe pid {0}; ready: {1}", pid, engine.IsReady());
                            break;
                        case "ready":
                            Console.WriteLine("ready: {0}, stat.exe pid {1}", engine.IsReady(), EngineProcess.Find());
                            break;
                        default:
                            Console.Error.WriteLine("unknown step: " + args[i]);
                            return 2;
                    }
                    if (result != null)
                        Console.WriteLine("{0} -> {1}\n{2}{3}", step, result.ReturnCode, result.LogEntries, result.ErrorMessages);
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// The stat.exe child of this process, found in /proc (the client library keeps its process private).
    /// </summary>
    public static class EngineProcess
    {
        public static int Find()
        {
            int self = System.Diagnostics.Process.GetCurrentProcess().Id;
            foreach (var dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                try
                {
                    string stat = File.ReadAllText(dir + "/stat");
                    int ppid = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    string cmd = File.ReadAllText(dir + "/cmdline");
                    if (ppid == self && cmd.Contains("stat.exe") && cmd.Contains("listen"))
                        return pid;
                }
                catch (IOException) { }
            }
            return -1;
        }

        public static void Kill(int pid)
        {
            var p = System.Diagnostics.Process.GetProcessById(pid);
            p.Kill();
            p.WaitForExit(5000);
        }
    }
}
